<%@ WebHandler Language="C#" Class="attachmenthandler" %>

using System.Web;

// Serves a file uploaded for a pet (photo or record) by its attachment id.
public class attachmenthandler : IHttpHandler
{
    public void ProcessRequest(HttpContext context)
    {
        using (BD_PetEntities db = new BD_PetEntities())
        {
            attachment file = db.attachments.Find(int.Parse(context.Request.QueryString["id"]));
            if (file == null) throw new HttpException(404, "No such attachment");
            context.Response.ContentType = MimeMapping.GetMimeMapping(file.filename);
            context.Response.AddHeader("Content-Disposition", "inline; filename=\"" + file.filename + "\"");
            context.Response.WriteFile(context.Server.MapPath(file.filepath));
        }
    }

    public bool IsReusable
    {
        get { return true; }
    }
}
