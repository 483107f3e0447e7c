CREATE TABLE IF NOT EXISTS AdminUsers (
    UserID serial PRIMARY KEY,
    FirstName varchar(100),
    LastName varchar(100),
    IsActive boolean NOT NULL DEFAULT true
);
