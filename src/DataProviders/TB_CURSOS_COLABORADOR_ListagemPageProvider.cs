/*
 * Gives its page a grid over tb_cursos_colaborador through a data provider of its own, separate
 * from the main provider over the page's table, listing only that table's columns.
 */
namespace zentatro.DataProviders
{
    using zentatro.DataPages;

    public class TB_CURSOS_COLABORADOR_ListagemPageProvider : GeneralPageProvider
    {
        public TB_CURSOS_COLABORADOR_ListagemPageProvider(GeneralDataPage Page) : base(Page)
        {
            TB_CURSOS_COLABORADOR_Listagem_Grid1Provider = new GeneralGridProvider(Page, new GeneralDataProvider(MainProvider.DataProvider.Dao, "tb_cursos_colaborador"));
        }

        public GeneralGridProvider TB_CURSOS_COLABORADOR_Listagem_Grid1Provider { get; private set; }
    }
}
