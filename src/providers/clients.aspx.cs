/*
 * Runs a provider's client page: it lists clients in a filterable grid and registers a new client
 * with a pet, photos and a record file. Photo and record uploads are stored as attachments first,
 * on their own postbacks, so they must happen before Save, which reads them back from the photo
 * list and from view state. Saving finds or creates the owner (a login and a person row), then
 * inserts the pet and its record, sends a welcome e-mail and clears the uploads. One entity
 * context, held in a field, serves every database step of a request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using System.Web.UI.HtmlControls;
using System.Xml.Linq;

public partial class providers_clients : System.Web.UI.Page
{
  /// <summary>
  /// Created with the page, so each request gets its own context, shared by the lookup, the login
  /// and person inserts and the attachment storage.
  /// </summary>
  BD_PetEntities mypet = new BD_PetEntities();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks keep the grid and the type list from view state; rebinding them here would
        // reset the user's selection.
        if (!Page.IsPostBack)
        {
            loadclient();
            loadpettypeddl();
            
        }
    }

    #region events

    protected void ddl_pettype_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Breed first!
        int id = Int32.Parse(ddl_pettype.SelectedItem.Value);
        // The breed list depends on the chosen type, so it is refilled on each change; Parse
        // throws if the selected value is not numeric.
        bgbreed.getaBreedList(id, ddl_breed);
        reinittherecorduploadlistview();
    }

    #region fileupload
    protected void btn_petphotoupload_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        uploadpetphoto();
    }

    protected void btn_petrecordupload_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        uploadpetrecode();
    }

    #endregion
    #region client grid
   
   protected void onclick_btn_filter(object sender, EventArgs e)
    {
        // The grid is rebuilt from whatever is in the four filter boxes at the moment of the
        // click.
        loadclient();
    }
    #endregion


    protected void btn_save_Click(object sender, EventArgs e)
    {
        InsertData();
    }

    #endregion

    #region data

    protected void loadpettypeddl()
    {
        bgpettype.getPetList( ddl_pettype);
        // breed after user select the type
    }
    /// insert here
    
    void InsertData()
    {
        // Any failing Parse below throws before anything is written, but once the owner has been
        // created, a later failure leaves that login and person saved.
        bgclient mynewclient = new bgclient();
        
        string myfirstname = this.txtfirstname.Text;
        string mylastname = this.txtlastname.Text;
        string myemail = this.txtemail.Text;
        string myphone1 = this.txtphone.Text;
        string mypetname = this.txtpetname.Text;
        // check the pettype
        int myintpettype = Int32.Parse(ddl_pettype.SelectedItem.Value);
        string mydob = this.txtdob.Text;
        // Throws on an empty or non-numeric weight, unlike the immunisation field below, which
        // falls back to false.
        decimal myweight = Decimal.Parse(this.txtweight.Text);
        string mygenger = ddl_gender.SelectedItem.Value;
        int mybreed = Int32.Parse(ddl_breed.SelectedItem.Value);
        bool myintimmu;
        // Only text such as "true" or "False" parses; anything else, including empty, leaves the
        // flag false.
        bool.TryParse(this.txtimmu.Text, out myintimmu);
        string mynoteremaker = this.txtnote.Value;
        mynewclient.fl_Person = getTheUserPerson(myfirstname, mylastname, myemail, myphone1);
        if (mynewclient.fl_Person == -1)
        {
            // if i return a null value for this client, i need to create one(or more) of 
            // X amout(accorded to the client numbers)of elements such as
            // A user
            // A person (fl_person)
            // Save the persion into the table 
           
            byte[] myRandomBytes = new byte[4];
            using (System.Security.Cryptography.RandomNumberGenerator myRandom = System.Security.Cryptography.RandomNumberGenerator.Create())
            {
                // Four random bytes feed the activation code below.
                myRandom.GetBytes(myRandomBytes);
            }
            Guid newGuidee = Guid.NewGuid();

            login mylogin = new login();
            // The start date is one day back, so the login's window already covers the current
            // moment and runs a year ahead.
            mylogin.enddate = DateTime.Now.AddDays(365);
            mylogin.startdate = DateTime.Now.AddDays(-1);
            mylogin.fl_role = 3;    // this is users
            // Masking clears the sign bit, so the code is never negative; bytes reading as -5
            // (0xFFFFFFFB) become 2147483643.
            mylogin.fl_activecode = BitConverter.ToInt32(myRandomBytes, 0) & int.MaxValue;

            mylogin.username = System.Web.Security.Membership.GeneratePassword(10, 3);
            mylogin.pass = newGuidee;
            mypet.logins.Add(mylogin);
             // Saved before the person is built, because the person's foreign key is read from the
             // login id afterwards.
             mypet.SaveChanges();
            // create(save) person object foreign from login id
            person mynewperson = new person();
            mynewperson.fl_login = mylogin.id; // the foreign key from the 'logins' table
            mynewperson.isactive = true;
            mynewperson.firstname = myfirstname;
            mynewperson.lastname = mylastname;
            mynewperson.email = myemail;
            mynewperson.commphone = myphone1;
            mypet.persons.Add(mynewperson);
            mypet.SaveChanges();
            // The pet is attached to either the found owner or this new one.
            mynewclient.fl_Person = mynewperson.id;
        }
        // crate the new pet obj
      int mypetid =  mynewclient.InsertClient(this.svrmsg, mypetname,
                                  myintpettype, mydob, myweight, mygenger,
                                  mybreed, myintimmu, mynoteremaker,
                                  petimagelist, false);
      // add new reocrds
      mynewclient.InsertRecord(mypetid, uploadedRecordFileName,
                                    uploadedfilePath, mynoteremaker);

        // send the send e-mail
        // greet the user 
        namevaluecol mynvc = new namevaluecol();
        // These names are the fields the e-mail template receives.
        mynvc.name = "FirstName";
        mynvc.value = this.txtfirstname.Text;

        namevaluecol mynvc2 = new namevaluecol();
        mynvc2.name = "LastName";
        mynvc2.value = this.txtlastname.Text;

        namevaluecol mynvc3 = new namevaluecol();
        mynvc3.name = "URL";
        mynvc3.value = domainname;

        namevaluecol mynvc4 = new namevaluecol();
        mynvc4.name = "Email";
        mynvc4.value = this.txtemail.Text;

        namevaluecollist mynamevalues = new namevaluecollist(); 
        mynamevalues.Namevalue.Add(mynvc);
        mynamevalues.Namevalue.Add(mynvc2);
        mynamevalues.Namevalue.Add(mynvc3);
        mynamevalues.Namevalue.Add(mynvc4);

        // send the mail to the user
        bgemailsender emailsender = new bgemailsender();
        // Sent only after the pet and record inserts return, so the mail goes out once the client
        // is stored.
        emailsender.sendEmail(this.txtemail.Text, "You are now part of bark earth", mynamevalues, "newproviderregisteredemail.txt");

        this.hidf_clientsaved.Value = mypetid.ToString() ;
        // The button's browser-side click is set here, so the next click passes the saved pet id
        // to ShowParent.
        btn_save.OnClientClick = "ShowParent(hidf_clientsaved.value);";
        svrmsg.InnerText = "Client saved";
        // the uploads now belong to this pet; the next client starts without them
        uploadedRecordFileName = uploadedfilePath = null;
        reinittherecorduploadlistview();
        petimagelist.DataSource = null;
        petimagelist.DataBind();
        // Rebinding with the current filters lets the new client show up if it matches them.
        this.loadclient();
    }
    void loadclient()
    {
        bgclient myclient = new bgclient();

        // do some santity here
        string firstname = this.txt_firstname.Value;
        string lastname = this.txt_lastname.Value;
        string petname = this.txt_petname.Value;
        string clientrecnum = this.txt_clientrecnum.Value;
        // Placeholder texts count as no filter; "Pet name" becomes "".
        if (petname == "Petname" || petname == "Pet name")
        { petname = ""; }
        if (firstname == "First name" || firstname == "Firstname")
        { firstname = ""; }
        if (lastname == "Lastname" || lastname == "Last name")
        { lastname = ""; }
        if (clientrecnum == "Client Rec Number"|| clientrecnum == "Client Record Number")
        { clientrecnum = ""; }
        this.grd_client.DataSource = myclient.getClient(firstname, lastname, petname, clientrecnum);
        this.grd_client.DataBind();

    }

    // the owner already stored under this name and e-mail, else -1
    int getTheUserPerson(string firstname, string lastname, string email, string phone)
    {
        // Exact match on first name, last name and e-mail; if several rows match, the first found
        // is reused.
        person owner = mypet.persons.FirstOrDefault(p => p.firstname == firstname && p.lastname == lastname && p.email == email);
        return owner == null ? -1 : owner.id;
    }

    string domainname
    {
        get { return Request.Url.GetLeftPart(UriPartial.Authority) + ResolveUrl("~/"); }
    }
    #endregion

    #region upload
    string uploadedRecordFileName
    {
        // Kept in view state so the record uploaded on one postback is still known when Save runs
        // on a later one.
        get { return (string)ViewState["uploadedRecordFileName"]; }
        set { ViewState["uploadedRecordFileName"] = value; }
    }

    string uploadedfilePath
    {
        get { return (string)ViewState["uploadedfilePath"]; }
        set { ViewState["uploadedfilePath"] = value; }
    }

    void uploadpetphoto()
    {
        if (!fu_petphotoupload.HasFile) return;
        // The ids already bound to the list are read back and the new one appended, so photos pile
        // up across uploads until Save clears the list.
        List<int> photos = bgclient.getAttachmentIds(petimagelist);
        photos.Add(storeattachment(fu_petphotoupload.PostedFile).id);
        petimagelist.DataSource = photos;
        petimagelist.DataBind();
    }

    void uploadpetrecode()
    {
        if (!fu_petrecordupload.HasFile) return;
        attachment recordfile = storeattachment(fu_petrecordupload.PostedFile);
        // Only one record is held; a new upload replaces the stored name and path.
        uploadedRecordFileName = recordfile.filename;
        uploadedfilePath = recordfile.filepath;
        reinittherecorduploadlistview();
    }

    void reinittherecorduploadlistview()
    {
        // Each upload gets a fresh GUID path, so this normally lists just the record uploaded
        // last.
        petrecodelist.DataSource = mypet.attachments.Where(a => a.filepath == uploadedfilePath).Select(a => a.id).ToList();
        petrecodelist.DataBind();
    }

    // saves the file, without its extension, under ~/uploads (which web.config keeps from being served) and registers it for attachmenthandler.ashx
    attachment storeattachment(HttpPostedFile file)
    {
        string filepath = "~/uploads/" + Guid.NewGuid();
        Directory.CreateDirectory(Server.MapPath("~/uploads"));
        // A new GUID on each call means two uploads never overwrite each other.
        file.SaveAs(Server.MapPath(filepath));
        // GetFileName keeps only the name the browser sent, turning "C:\docs\x.pdf" into "x.pdf".
        attachment stored = new attachment { filename = Path.GetFileName(file.FileName), filepath = filepath };
        mypet.attachments.Add(stored);
        // Saved at once, so the returned attachment carries the id the photo list needs.
        mypet.SaveChanges();
        return stored;
    }
    #endregion

}
