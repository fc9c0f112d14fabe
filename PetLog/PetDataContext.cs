using System;
using System.Collections;
using System.Linq;
using System.Configuration;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

/// <summary>The practices' side of the database: practices, their professionals and the slots they open.</summary>
public class PetDataContext : DbContext
{
    public DbSet<Account> Accounts { get; set; }
    public DbSet<Professional> Professionals { get; set; }
    public DbSet<Appointment> Appointments { get; set; }

    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
    {
        optionsBuilder.UseNpgsql(ConfigurationManager.ConnectionStrings["petlog"].ConnectionString);
    }

    /// <summary>A practice's professionals by name (id, name), for a list to choose from.</summary>
    public IList professionallist(int accountid)
    {
        return Professionals.Where(p => p.accountid == accountid).OrderBy(p => p.id)
                            .Select(p => new { p.id, name = p.firstname + " " + p.lastname }).ToList();
    }
}

/// <summary>A practice.</summary>
public class Account
{
    public int id { get; set; }
    public string name { get; set; }
}

public class Professional
{
    private Account _Account;

    public Professional()
    {
    }

    private Professional(ILazyLoader lazyLoader)
    {
        LazyLoader = lazyLoader;
    }

    private ILazyLoader LazyLoader { get; set; }

    public int id { get; set; }
    public string firstname { get; set; }
    public string lastname { get; set; }
    public string calendarurl { get; set; }
    public int accountid { get; set; }

    public Account Account
    {
        get { return LazyLoader.Load(this, ref _Account); }
        set { _Account = value; }
    }
}

/// <summary>A slot that a professional opens to pet owners; locked once booked.</summary>
public class Appointment
{
    public int id { get; set; }
    public int professionalid { get; set; }
    public DateTime start { get; set; }
    public DateTime finish { get; set; }
    public bool locked { get; set; }
}
