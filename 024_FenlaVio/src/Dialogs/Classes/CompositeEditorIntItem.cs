/*
 * Pairs a display name with a property name, an integer value and a checked state; ToString
 * returns the name.
 */
namespace FenlaVio.Dialogs.Classes
{
    public class CompositeEditorIntItem
    {
        public string Name { get; set; }
        public string PropertyName { get; set; }
        public int Value { get; set; }
        public bool IsChecked { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
