using System.Linq;
using System.Web.UI.WebControls;

public class bgpettype
{
    /// <summary>Fills the list with the pet types, after an empty choice so that picking any type posts back.</summary>
    public static void getPetList(DropDownList ddl)
    {
        using (BD_PetEntities db = new BD_PetEntities())
        {
            ddl.DataSource = db.pettypes.OrderBy(t => t.name).Select(t => new { t.id, pettype = t.name }).ToList();
        }
        ddl.Items.Clear();
        ddl.Items.Add(new ListItem("", "0"));
        ddl.AppendDataBoundItems = true;
        ddl.DataBind();
    }
}
