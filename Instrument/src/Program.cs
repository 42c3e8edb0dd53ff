using System;
using System.Windows.Forms;

public static class Program
{
	// start of the Instrument program
	[STAThread]
	public static void Main()
	{
		Application.EnableVisualStyles();
		Application.Run(new InstrumentForm());
	}
}
