/*
 * Maps the pet owners' tables for Entity Framework Core on PostgreSQL through Npgsql, reading the
 * connection string named petlog from the application configuration, the same one PetDataContext
 * reads. The entity classes carry plain integer link columns and no navigation properties, so
 * callers join them by hand: getClient matches a pet's fl_person, fl_pettype and fl_breed against
 * the ids of person, pettype and breed, and bgbreed filters breeds by fl_pettype. The callers
 * shown create a short-lived context in a using block for each operation.
 */
using System;
using System.Configuration;
using Microsoft.EntityFrameworkCore;

/// <summary>
/// The pet owners' side of the database: their logins and persons, their pets with type and breed,
/// and the files uploaded for the pets.
/// </summary>
public class BD_PetEntities : DbContext
{
    public DbSet<login> logins { get; set; }
    public DbSet<person> persons { get; set; }
    public DbSet<pet> pets { get; set; }
    public DbSet<pettype> pettypes { get; set; }
    public DbSet<breed> breeds { get; set; }
    public DbSet<attachment> attachments { get; set; }
    public DbSet<record> records { get; set; }

    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
    {
        // Runs for every new context; if no petlog entry exists, the indexer returns null and
        // reading ConnectionString throws.
        optionsBuilder.UseNpgsql(ConfigurationManager.ConnectionStrings["petlog"].ConnectionString);
    }
}

public class login
{
    public int id { get; set; }
    public string username { get; set; }
    public Guid pass { get; set; }
    public DateTime startdate { get; set; }
    public DateTime enddate { get; set; }
    public int fl_role { get; set; }
    public int fl_activecode { get; set; }
}

public class person
{
    public int id { get; set; }
    public int fl_login { get; set; }
    public bool isactive { get; set; }
    public string firstname { get; set; }
    public string lastname { get; set; }
    public string email { get; set; }
    public string commphone { get; set; }
}

public class pet
{
    public int id { get; set; }
    /// <summary>
    /// Holds a person's id: getClient joins it to person.id, and InsertClient fills it from
    /// bgclient.fl_Person.
    /// </summary>
    public int fl_person { get; set; }
    public string petname { get; set; }
    public int fl_pettype { get; set; }
    public DateTime dob { get; set; }
    public decimal weight { get; set; }
    public string gender { get; set; }
    /// <summary>
    /// Matched to breed.id by an inner join in getClient, so a pet whose breed row is missing drops
    /// out of that list.
    /// </summary>
    public int fl_breed { get; set; }
    public bool immunization { get; set; }
    public string note { get; set; }
}

public class pettype
{
    public int id { get; set; }
    public string name { get; set; }
}

public class breed
{
    public int id { get; set; }
    /// <summary>
    /// bgbreed filters on this column so that the list offers only the breeds of the chosen pet
    /// type.
    /// </summary>
    public int fl_pettype { get; set; }
    public string breedname { get; set; }
}

/// <summary>A file uploaded for a pet (photo or record), served by attachmenthandler.ashx?id=.</summary>
public class attachment
{
    public int id { get; set; }
    /// <summary>
    /// Nullable because an uploaded photo can exist before its pet; InsertClient sets this to the
    /// new pet's id once that pet is saved.
    /// </summary>
    public int? fl_pet { get; set; }
    public string filename { get; set; }
    public string filepath { get; set; }
}

public class record
{
    public int id { get; set; }
    public int fl_pet { get; set; }
    public string filename { get; set; }
    public string filepath { get; set; }
    public string note { get; set; }
}
