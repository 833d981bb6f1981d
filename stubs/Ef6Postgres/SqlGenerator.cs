// Stand-in for the EF6 PostgreSQL provider: PostgreSQL SQL for the command trees the shop sends.
// Each relational node becomes a quoted subquery; every value goes in as a parameter.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Linq;
using Npgsql;

namespace Ef6Postgres
{
    class SqlGenerator
    {
        readonly NpgsqlCommand command;

        public SqlGenerator(NpgsqlCommand command)
        {
            this.command = command;
        }

        public string Generate(DbCommandTree tree)
        {
            foreach (var parameter in tree.Parameters)
                command.Parameters.Add(new NpgsqlParameter { ParameterName = parameter.Key, DbType = DbTypeOf(parameter.Value) });
            var query = tree as DbQueryCommandTree;
            if (query != null)
                return Sql(query.Query);
            var insert = tree as DbInsertCommandTree;
            if (insert != null)
                return "INSERT INTO " + From(insert.Target) + " (" + Join(insert.SetClauses, c => Quote(c.Property)) + ") VALUES ("
                    + Join(insert.SetClauses, c => Sql(c.Value)) + ")" + Returning(insert.Returning);
            var update = tree as DbUpdateCommandTree;
            if (update != null)
                return "UPDATE " + From(update.Target) + " SET " + Join(update.SetClauses, c => Quote(c.Property) + " = " + Sql(c.Value))
                    + " WHERE " + Sql(update.Predicate) + Returning(update.Returning);
            var delete = (DbDeleteCommandTree)tree;
            return "DELETE FROM " + From(delete.Target) + " WHERE " + Sql(delete.Predicate);
        }

        string Sql(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Scan:
                    var set = ((DbScanExpression)e).Target;
                    return Quote(set.Table ?? set.Name);
                case DbExpressionKind.Filter:
                    var filter = (DbFilterExpression)e;
                    return "(SELECT * FROM " + From(filter.Input) + " WHERE " + Sql(filter.Predicate) + ")";
                case DbExpressionKind.Project:
                    var project = (DbProjectExpression)e;
                    var row = (DbNewInstanceExpression)project.Projection;
                    var names = ((RowType)row.ResultType.EdmType).Properties;
                    return "(SELECT " + string.Join(", ", row.Arguments.Select((a, i) => Sql(a) + " AS " + Quote(names[i].Name)))
                        + " FROM " + From(project.Input) + ")";
                case DbExpressionKind.Limit:
                    var limit = (DbLimitExpression)e;
                    return "(SELECT * FROM " + Sql(limit.Argument) + " AS \"Limit\" LIMIT " + Sql(limit.Limit) + ")";
                case DbExpressionKind.Property:
                    var property = (DbPropertyExpression)e;
                    return Sql(property.Instance) + "." + Quote(property.Property.Name);
                case DbExpressionKind.VariableReference:
                    return Quote(((DbVariableReferenceExpression)e).VariableName);
                case DbExpressionKind.ParameterReference:
                    return "@" + ((DbParameterReferenceExpression)e).ParameterName;
                case DbExpressionKind.Constant:
                    var name = "c" + command.Parameters.Count;
                    command.Parameters.Add(new NpgsqlParameter { ParameterName = name, DbType = DbTypeOf(e.ResultType), Value = ((DbConstantExpression)e).Value });
                    return "@" + name;
                case DbExpressionKind.Null:
                    return "NULL";
                case DbExpressionKind.Equals: return Binary(e, "=");
                case DbExpressionKind.NotEquals: return Binary(e, "<>");
                case DbExpressionKind.LessThan: return Binary(e, "<");
                case DbExpressionKind.LessThanOrEquals: return Binary(e, "<=");
                case DbExpressionKind.GreaterThan: return Binary(e, ">");
                case DbExpressionKind.GreaterThanOrEquals: return Binary(e, ">=");
                case DbExpressionKind.And: return Binary(e, "AND");
                case DbExpressionKind.Or: return Binary(e, "OR");
                case DbExpressionKind.Not:
                    return "(NOT " + Sql(((DbNotExpression)e).Argument) + ")";
                case DbExpressionKind.IsNull:
                    return "(" + Sql(((DbIsNullExpression)e).Argument) + " IS NULL)";
                case DbExpressionKind.Case:
                    var caseExpression = (DbCaseExpression)e;
                    return "(CASE" + string.Concat(caseExpression.When.Select((w, i) => " WHEN " + Sql(w) + " THEN " + Sql(caseExpression.Then[i])))
                        + " ELSE " + Sql(caseExpression.Else) + " END)";
                case DbExpressionKind.Function:
                    var function = (DbFunctionExpression)e;
                    if (function.Function.FullName == "Edm.IndexOf")
                        return "strpos(" + Sql(function.Arguments[1]) + ", " + Sql(function.Arguments[0]) + ")";
                    // Edm.IndexOf is the only function translated here; every other function
                    // throws, while the Npgsql EF6 provider writes SQL for the canonical string,
                    // date and math functions.
                    throw new NotSupportedException(function.Function.FullName);
                default:
                    // Any other node kind, such as sorts, joins, grouping, Skip or set operations,
                    // throws NotSupportedException in this stub; the Npgsql EF6 provider
                    // translates them.
                    throw new NotSupportedException(e.ExpressionKind.ToString());
            }
        }

        string Binary(DbExpression e, string op)
        {
            var binary = (DbBinaryExpression)e;
            return "(" + Sql(binary.Left) + " " + op + " " + Sql(binary.Right) + ")";
        }

        string From(DbExpressionBinding binding)
        {
            return Sql(binding.Expression) + " AS " + Quote(binding.VariableName);
        }

        string Returning(DbExpression returning)
        {
            return returning == null ? "" : " RETURNING " + string.Join(", ", ((DbNewInstanceExpression)returning).Arguments.Select(Sql));
        }

        string Join(IList<DbModificationClause> clauses, Func<DbSetClause, string> part)
        {
            return string.Join(", ", clauses.Cast<DbSetClause>().Select(part));
        }

        static string Quote(DbExpression property)
        {
            return Quote(((DbPropertyExpression)property).Property.Name);
        }

        static string Quote(string name)
        {
            return "\"" + name + "\"";
        }

        static DbType DbTypeOf(TypeUsage type)
        {
            return (DbType)Enum.Parse(typeof(DbType), ((PrimitiveType)type.EdmType).PrimitiveTypeKind.ToString());
        }
    }
}
