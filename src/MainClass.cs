using System;
using System.Windows.Forms;

//***************************************************
//
//
//		Hochregal 2b
//
//		Parameter z.Z. in SourceCode als Konstante 
//		bzw fix im Hintergrund eingestellt
//
//		Hauptmodul  Hochregal2b        
//		Unterprogramm Main.cs
//
//***************************************************
namespace Hochregal2b
{
  static class MainClass
  {
    /// <summary>
    /// Windows Forms needs a single-threaded apartment.
    /// </summary>
    [STAThread]
      static void Main()
      {
        Application.EnableVisualStyles();
        // Must be called before the first window is created.
        Application.SetCompatibleTextRenderingDefault(false);
        Application.Run(new frmMain());
      }
  }
}
