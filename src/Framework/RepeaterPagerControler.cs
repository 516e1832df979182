using System;
using System.Data;
using System.Web.UI.WebControls;
using zentatro.DataProviders;

/// <summary>
/// Pages a list: returns the rows of the asked page and sets the pager's buttons, named
/// __PAGER__Button1 to 9: first, prior, the page numbers, next and last.
/// </summary>
public static class RepeaterPagerControler
{
    /// <summary>
    /// A PageNumber of -1, or past the end, becomes the last page and is written back.
    /// </summary>
    public static object ControlPagesButtons(Panel Pager, int Buttons, int PageSize, ref int PageNumber, bool ShowFirstLast, bool ShowPriorNext, GeneralDataProvider Provider)
    {
        int Pages = Math.Max(1, (Provider.SelectCount() + PageSize - 1) / PageSize);
        if (PageNumber < 0 || PageNumber >= Pages)
            PageNumber = Pages - 1;
        DataTable Rows = Provider.SelectRange(PageNumber * PageSize, PageSize);

        string Prefix = "__" + Pager.ID + "__Button";
        int FirstButton = Math.Max(0, Math.Min(PageNumber - Buttons / 2, Pages - Buttons));
        SetButton(Pager, Prefix + 1, "F", "<<", ShowFirstLast, false);
        SetButton(Pager, Prefix + 2, "P", "<", ShowPriorNext, false);
        for (int i = 0; i < Buttons; i++)
            SetButton(Pager, Prefix + (3 + i), (FirstButton + i).ToString(), (FirstButton + i + 1).ToString(), FirstButton + i < Pages, FirstButton + i == PageNumber);
        SetButton(Pager, Prefix + (3 + Buttons), "N", ">", ShowPriorNext, false);
        SetButton(Pager, Prefix + (4 + Buttons), "L", ">>", ShowFirstLast, false);
        return Rows;
    }

    private static void SetButton(Panel Pager, string ButtonID, string Argument, string Text, bool Visible, bool Current)
    {
        Button PagerButton = (Button)Pager.FindControl(ButtonID);
        PagerButton.CommandArgument = Argument;
        PagerButton.Text = Text;
        PagerButton.Visible = Visible;
        PagerButton.Font.Bold = Current;
    }
}
