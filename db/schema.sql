-- The shop's PostgreSQL schema: the tables of ProDBEntities (src/ProDB.edmx) and the seeded categories.
CREATE TABLE "Categories" ("CategoryID" serial PRIMARY KEY, "CategoryName" text, "CategoryDescription" text);
CREATE TABLE "Users" ("Id" serial PRIMARY KEY, "FirstName" text, "LastName" text, "UserName" text, "Email" text,
  "CreatedDate" timestamp, "Password" text, "UserType" text);
CREATE TABLE "Products" ("ProductID" serial PRIMARY KEY, "Name" text, "Description" text, "Color" text, "Size" text,
  "OtherFeatures" text, "Image" bytea, "Price" integer, "Discount" integer,
  "CategoryID" integer REFERENCES "Categories", "ImageName" text);
CREATE TABLE "Customers" ("CustomerID" serial PRIMARY KEY, "FirstName" text, "LastName" text, "Password" text,
  "Email" text, "Phone" text, "AddressLine1" text, "AddressLine2" text, "Ineterests" text, "type" text);
CREATE TABLE "Orders" ("OrderID" serial PRIMARY KEY, "OrderDate" timestamp, "IsPaymentSucessful" boolean,
  "OrderFromIPAddress" text, "CustomerID" integer REFERENCES "Customers");
CREATE TABLE "OrderItems" ("OrderItemId" serial PRIMARY KEY, "OrderID" integer REFERENCES "Orders",
  "ProductID" integer, "Quanitity" integer);
CREATE TABLE "Carts" ("Id" serial PRIMARY KEY, "ProductID" integer NOT NULL REFERENCES "Products",
  "Quantity" integer, "CreatedDate" timestamp, "UserID" text);

INSERT INTO "Categories" ("CategoryName", "CategoryDescription") VALUES
  ('Clothing', 'Shirts, trousers and dresses'), ('Shoes', 'Shoes and boots'), ('Accessories', 'Bags, belts and hats');
