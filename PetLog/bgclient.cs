/*
 * Reads and writes a pet owner's pets through BD_PetEntities. getClient joins pets to their
 * owners, types and breeds and filters them by case-insensitive substring. InsertClient saves a
 * pet for the owner in fl_Person, which must be set first, and then claims the photos already
 * uploaded by reading their ids out of the rendered photo list. InsertRecord adds a file record to
 * an existing pet.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

/// <summary>A pet owner's pets and their records.</summary>
public class bgclient
{
    /// <summary>The owner (person id) of the pets inserted.</summary>
    public int fl_Person { get; set; }

    /// <summary>Each pet with its owner, narrowed by the filters that are not empty.</summary>
    public IList getClient(string firstname, string lastname, string petname, string clientrecnum)
    {
        using (BD_PetEntities db = new BD_PetEntities())
        {
            // These are inner joins, so a pet whose owner, type or breed row is missing is left
            // out. An empty text filter matches every row. clientrecnum is compared as text, so
            // "12" matches pet 12 but not pet 120.
            return (from p in db.pets
                    join o in db.persons on p.fl_person equals o.id
                    join t in db.pettypes on p.fl_pettype equals t.id
                    join b in db.breeds on p.fl_breed equals b.id
                    where o.firstname.ToLower().Contains(firstname.ToLower())
                       && o.lastname.ToLower().Contains(lastname.ToLower())
                       && p.petname.ToLower().Contains(petname.ToLower())
                       && (clientrecnum == "" || p.id.ToString() == clientrecnum)
                    orderby p.id
                    select new
                    {
                        // This id is the pet's id, not the owner's.
                        p.id,
                        o.firstname,
                        o.lastname,
                        phone = o.commphone,
                        o.email,
                        p.petname,
                        pettype = t.name,
                        petbreed = b.breedname,
                        petdob = p.dob,
                        staffasigned = ""
                    }).ToList();
        }
    }

    /// <summary>Stores a pet of fl_Person, gives it the photos listed in petimages, and returns its id.</summary>
    public int InsertClient(HtmlGenericControl msg, string petname, int pettype, string dob, decimal weight,
                            string gender, int breed, bool immunization, string note, ListView petimages, bool isupdate)
    {
        using (BD_PetEntities db = new BD_PetEntities())
        {
            // DateTime.Parse uses the current culture, so the dob text must follow that culture's
            // format; text that cannot be parsed throws before anything is saved.
            pet newpet = new pet
            {
                fl_person = fl_Person,
                petname = petname,
                fl_pettype = pettype,
                dob = DateTime.Parse(dob),
                weight = weight,
                gender = gender,
                fl_breed = breed,
                immunization = immunization,
                note = note
            };
            db.pets.Add(newpet);
            // The pet is saved first so that the database assigns newpet.id, which the photos are
            // then linked to.
            db.SaveChanges();
            // The photos were stored as attachment rows when they were uploaded; their ids are
            // known here only through the links that the list renders.
            List<int> photoids = getAttachmentIds(petimages);
            foreach (attachment photo in db.attachments.Where(a => photoids.Contains(a.id)))
            {
                photo.fl_pet = newpet.id;
            }
            // This is a second save, so if it fails the pet stays stored without its photos.
            db.SaveChanges();
            return newpet.id;
        }
    }

    /// <summary>Stores the record uploaded for a pet, when one was.</summary>
    public void InsertRecord(int petid, string filename, string filepath, string note)
    {
        // No file was uploaded, so no record is stored.
        if (string.IsNullOrEmpty(filename)) return;
        using (BD_PetEntities db = new BD_PetEntities())
        {
            db.records.Add(new record { fl_pet = petid, filename = filename, filepath = filepath, note = note });
            db.SaveChanges();
        }
    }

    /// <summary>The attachment ids that a list of attachments shows.</summary>
    public static List<int> getAttachmentIds(ListView list)
    {
        StringWriter html = new StringWriter();
        foreach (ListViewDataItem item in list.Items)
        {
            // Rendering each item to HTML exposes the attachmenthandler.ashx?id= links it shows. A
            // link rendered twice yields its id twice, which the Contains filter in InsertClient
            // handles.
            item.RenderControl(new HtmlTextWriter(html));
        }
        // For example, attachmenthandler.ashx?id=42 yields 42. int.Parse throws if the digits
        // exceed the int range.
        return Regex.Matches(html.ToString(), @"attachmenthandler\.ashx\?id=(\d+)").Cast<Match>()
                    .Select(m => int.Parse(m.Groups[1].Value)).ToList();
    }
}
