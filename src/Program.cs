/*
 * Starts Windows Forms with Form2 as the main window.
 */
namespace Visual_Metel
{
    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Form2());
        }
    }
}
