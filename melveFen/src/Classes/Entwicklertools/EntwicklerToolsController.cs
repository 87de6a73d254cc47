// Stand-in: the developer tools; the first commit does not hold this screen. It offers the first commit's developer tool that nothing else opens, the List & Label mapper.
using System.Windows.Forms;

namespace melveFen.Classes.Entwicklertools
{
    public static class EntwicklerToolsController
    {
        public static void Run()
        {
            using (var oFenster = new Form { Text = nameof(EntwicklerToolsController) })
            {
                var btnListAndLabelMapper = new Button { Name = "btnListAndLabelMapper", Text = "List and Label Mapper", AutoSize = true };
                btnListAndLabelMapper.Click += (sender, e) =>
                {
                    using (var oMapper = new Forms.Einstellungen.ListAndLabelMapper.ListAndLabelMapper())
                    {
                        oMapper.ShowDialog(oFenster);
                    }
                };
                oFenster.Controls.Add(btnListAndLabelMapper);
                oFenster.ShowDialog();
            }
        }
    }
}
