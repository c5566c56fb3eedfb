/*
 * Runs a Form1 in the Windows Forms message loop until it closes.
 */
namespace bradeRel {
    internal static class Program {
        [System.STAThread]
        private static void Main() {
            System.Windows.Forms.Application.Run(new Form1());
        }
    }
}
