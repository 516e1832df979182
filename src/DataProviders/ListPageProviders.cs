/*
 * Gives every list page the same provider, which is the main provider over the page's table plus a
 * repeater provider that lists that provider's records. The derived classes add nothing, so they
 * differ only in the page they are built for.
 */
namespace zentatro.DataProviders
{
    using zentatro.DataPages;

    /// <summary>
    /// The provider of a list page: Repeater1 lists the records of the page's table.
    /// </summary>
    public class GeneralListPageProvider : GeneralPageProvider
    {
        public GeneralListPageProvider(GeneralDataPage Page) : base(Page)
        {
            // This runs after the base constructor has created MainProvider. The repeater
            // therefore shares the GeneralDataProvider that the base also made the page's
            // DataProvider, so the listed rows and the page's current record come from one
            // provider.
            Repeater1RepeaterProvider = new GeneralListControlProvider(MainProvider);
        }

        public GeneralListControlProvider Repeater1RepeaterProvider { get; private set; }
    }

    public class Consultas_de_Nota_de_Puni__esPageProvider : GeneralListPageProvider
    {
        public Consultas_de_Nota_de_Puni__esPageProvider(GeneralDataPage Page) : base(Page) { }
    }

    public class Consulta_de_Procedimento_Disciplinar_PreliminarPageProvider : GeneralListPageProvider
    {
        public Consulta_de_Procedimento_Disciplinar_PreliminarPageProvider(GeneralDataPage Page) : base(Page) { }
    }

    public class Listagem_Geral_de_GCMPageProvider : GeneralListPageProvider
    {
        public Listagem_Geral_de_GCMPageProvider(GeneralDataPage Page) : base(Page) { }
    }

    public class PROC_DISC_PREL_ARQUIVOS___CONSULTAPageProvider : GeneralListPageProvider
    {
        public PROC_DISC_PREL_ARQUIVOS___CONSULTAPageProvider(GeneralDataPage Page) : base(Page) { }
    }

    public class TB_ELOGIOS_RepeaterPageProvider : GeneralListPageProvider
    {
        public TB_ELOGIOS_RepeaterPageProvider(GeneralDataPage Page) : base(Page) { }
    }
}
