using System.Linq;
using System.Web.UI.WebControls;

public class bgbreed
{
    /// <summary>Fills the list with the breeds of one pet type.</summary>
    public static void getaBreedList(int pettypeid, DropDownList ddl)
    {
        using (BD_PetEntities db = new BD_PetEntities())
        {
            ddl.DataSource = db.breeds.Where(b => b.fl_pettype == pettypeid).OrderBy(b => b.breedname).ToList();
        }
        ddl.DataBind();
    }
}
