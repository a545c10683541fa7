/*
 * Same shape as the integer item but with an untyped value; ToString returns the display name.
 */
namespace FenlaVio.Dialogs.Classes
{
	internal class CompositeEditorObjectItem
	{
		public string Name { get; set; }
		public string PropertyName { get; set; }
		public object Value { get; set; }
		public bool IsChecked { get; set; }

		public override string ToString()
		{
			return Name;
		}
	}
}
