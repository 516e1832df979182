/*
 * Hands a media value from a page to a download address through the session.
 * MediaHandlerHelper.PrepareMediaHandler stores a MediaHandlerEntry under a chosen name, which
 * must happen before GMultiMedia renders with that name as its SessionHandlerObjectName.
 * GMultiMedia then writes a link to MediaHandler.axd carrying the name as its key. MediaHandler
 * reads the same entry back by that key and either redirects to an address or sends the file.
 */
namespace zentatro
{
    using System;
    using System.Web;

    /// <summary>
    /// What a media control shows: a path under the site or an address, kept in the session under
    /// the control's SessionHandlerObjectName.
    /// </summary>
    [Serializable]
    public class MediaHandlerEntry
    {
        public string Value;
        public bool ShowPreview;
        public bool Download;

        public bool IsAddress
        {
            get { return Value.StartsWith("http://") || Value.StartsWith("https://"); }
        }

        public bool IsPicture
        {
            // The type comes from the extension alone, e.g. "fotos/a.png" gives "image/png"; an
            // address never counts as a picture, even one ending in ".jpg".
            get { return !IsAddress && MimeMapping.GetMimeMapping(Value).StartsWith("image/"); }
        }
    }

    public static class MediaHandlerHelper
    {
        public static void PrepareMediaHandler(object Value, string SessionName, bool ShowPreview, bool Download)
        {
            MediaHandlerEntry Entry = new MediaHandlerEntry();
            // A null value becomes an empty string here.
            Entry.Value = Convert.ToString(Value);
            Entry.ShowPreview = ShowPreview;
            Entry.Download = Download;
            HttpContext.Current.Session[SessionName] = Entry;
        }
    }
}

namespace COMPONENTS
{
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using zentatro;

    /// <summary>
    /// Links to what MediaHandlerHelper kept under SessionHandlerObjectName, as a picture when it
    /// is one; shows nothing when nothing was kept.
    /// </summary>
    public class GMultiMedia : WebControl
    {
        public string SessionHandlerObjectName
        {
            get { return (string)ViewState["SessionHandlerObjectName"]; }
            set { ViewState["SessionHandlerObjectName"] = value; }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            // Any session value that is not a MediaHandlerEntry is treated like a missing one.
            MediaHandlerEntry Entry = SessionHandlerObjectName == null ? null : Context.Session[SessionHandlerObjectName] as MediaHandlerEntry;
            if (Entry == null)
                return;
            // The name is URL-encoded so that spaces or '&' survive as the key; the picture's src
            // reuses this same URL.
            string Url = ResolveUrl("~/MediaHandler.axd") + "?key=" + HttpUtility.UrlEncode(SessionHandlerObjectName);
            writer.AddAttribute(HtmlTextWriterAttribute.Href, Url);
            writer.RenderBeginTag(HtmlTextWriterTag.A);
            if (Entry.ShowPreview && Entry.IsPicture)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Src, Url);
                writer.RenderBeginTag(HtmlTextWriterTag.Img);
                writer.RenderEndTag();
            }
            else
                writer.WriteEncodedText(Entry.Value);
            writer.RenderEndTag();
        }
    }

    /// <summary>
    /// Serves what was kept for the key: the file under the site, or a redirect to the address.
    /// </summary>
    public class MediaHandler : IHttpHandler, IRequiresSessionState
    {
        public bool IsReusable
        {
            // The handler keeps no fields, so one instance can serve every request.
            get { return true; }
        }

        public void ProcessRequest(HttpContext Context)
        {
            // With no key in the query, the lookup uses "" and normally ends in a 404.
            MediaHandlerEntry Entry = Context.Session[Context.Request.QueryString["key"] ?? ""] as MediaHandlerEntry;
            if (Entry == null)
            {
                Context.Response.StatusCode = 404;
                return;
            }
            if (Entry.IsAddress)
            {
                // The return stops the file-serving steps below.
                Context.Response.Redirect(Entry.Value, false);
                return;
            }
            // "~/docs/a.pdf", "/docs/a.pdf" and "docs/a.pdf" all map to the same file.
            string FileName = Context.Server.MapPath("~/" + Entry.Value.TrimStart('~', '/'));
            if (Entry.Download)
                Context.Response.AddHeader("Content-Disposition", "attachment; filename=" + System.IO.Path.GetFileName(FileName));
            Context.Response.ContentType = MimeMapping.GetMimeMapping(FileName);
            Context.Response.TransmitFile(FileName);
        }
    }
}
