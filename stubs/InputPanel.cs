// Stand-in for Microsoft.WindowsCE.Forms.InputPanel, the Pocket PC's soft keyboard. A desktop has none,
// so Enabled is only kept.
namespace Microsoft.WindowsCE.Forms
{
	public class InputPanel
	{
		public bool Enabled { get; set; }
	}
}
