// Stand-in for the sign-in service that grants each form's rights, which is not part of this
// code. It takes the rights from the site's Web.config appSettings: "Rights.<FormID>" lists the
// rights granted on that form (View, Insert, Update, Delete, comma-separated), and a form that is
// not named has all of them.
namespace COMPONENTS.Security
{
    using System.Configuration;
    using System.Linq;

    public static class AccessRights
    {
        public const string View = "View";
        public const string Insert = "Insert";
        public const string Update = "Update";
        public const string Delete = "Delete";

        public static bool IsAllowed(string FormID, string Right)
        {
            string Rights = ConfigurationManager.AppSettings["Rights." + FormID];
            return Rights == null || Rights.Split(',').Select(Name => Name.Trim()).Contains(Right);
        }
    }
}
