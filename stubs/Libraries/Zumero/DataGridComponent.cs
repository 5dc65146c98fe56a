// Stands in for the Zumero DataGrid component: its platform Init, which has nothing to set up here.
namespace Zumero
{
    public static class DataGridComponent
    {
        public static void Init() { }
    }
}
