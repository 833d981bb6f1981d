/*
 * Plain user record holding names, login name, email, password, user type and an optional creation
 * date, with no behavior of its own.
 */
namespace Seltevan
{
    using System;
    
    public partial class User
    {
        public int Id { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string UserName { get; set; }
        public string Email { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public string Password { get; set; }
        public string UserType { get; set; }
    }
}
