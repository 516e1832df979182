namespace zentatro
{
    using System;
    using System.Linq;
    using System.Text;
    using System.Web;
    using System.Web.UI.WebControls;
    using COMPONENTS.Security;
    using zentatro.DataPages;

    public static class Utility
    {
        /// <summary>
        /// The page shows records only when it allows viewing and the user has the view right on
        /// its form.
        /// </summary>
        public static bool CheckAllowView(GeneralDataPage Page)
        {
            return Page.CanView && AccessRights.IsAllowed(Page.FormID, AccessRights.View);
        }

        /// <summary>
        /// Enter in the control moves the focus to the next field of the form, as Tab does.
        /// </summary>
        public static void SetControlTabOnEnter(WebControl Control)
        {
            Control.Attributes["onkeydown"] = "if (event.keyCode == 13) { var f = this.form.elements, i = Array.prototype.indexOf.call(f, this); if (f[i + 1]) f[i + 1].focus(); return false; }";
        }
    }

    /// <summary>
    /// Masks: '9' takes one digit (a letter too, for TEXT), "@!" turns the text to upper case, and
    /// any other character of the mask is written as it is.
    /// </summary>
    public static class Mask
    {
        /// <summary>
        /// NUMBER fills the mask from the right with the text's digits, TEXT from the left with its
        /// letters and digits. A text that does not fit the mask, or a mask with no '9', leaves the
        /// text as it is.
        /// </summary>
        public static string ApplyMask(string Text, string MaskText, string Kind)
        {
            if (MaskText == "@!")
                return Text.ToUpper();
            int Places = MaskText.Count(c => c == '9');
            string Chars = new string(Text.Where(c => Kind == "NUMBER" ? Char.IsDigit(c) : Char.IsLetterOrDigit(c)).ToArray());
            if (Places == 0 || Chars.Length == 0 || Chars.Length > Places)
                return Text;
            StringBuilder Result = new StringBuilder();
            if (Kind == "NUMBER")
            {
                int Next = Chars.Length - 1;
                for (int i = MaskText.Length - 1; i >= 0 && Next >= 0; i--)
                    Result.Insert(0, MaskText[i] == '9' ? Chars[Next--] : MaskText[i]);
            }
            else
            {
                int Next = 0;
                for (int i = 0; i < MaskText.Length && Next < Chars.Length; i++)
                    Result.Append(MaskText[i] == '9' ? Chars[Next++] : MaskText[i]);
            }
            return Result.ToString();
        }

        /// <summary>
        /// Puts the mask on the control, where ApplyMasks and the browser's OnMaskBlur find it.
        /// </summary>
        public static void SetMask(WebControl Control, string MaskText, int Length, bool Numeric)
        {
            Control.Attributes["Mask"] = MaskText;
            Control.Attributes["MaskType"] = Numeric ? "NUMBER" : "TEXT";
            Control.Attributes["maxlength"] = Length.ToString();
        }
    }

    public static class Crypt
    {
        /// <summary>
        /// Decoding of the display texts is not part of this code; no page calls it.
        /// </summary>
        public static string Decripta(string Text)
        {
            throw new NotSupportedException("Crypt.Decripta");
        }
    }
}
