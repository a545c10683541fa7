/*
 * Holds a class that hands out a fixed pair of strings through one property.
 */
namespace DevExpress.UserSkins
{
    public class SubXtraTabControl {
		public SubXtraTabControl() {
		}
	       /// <summary>
	       /// Each read builds a new two-element array, so changing one result leaves later reads
	       /// unchanged.
	       /// </summary>
	       public string[] SkinInfo1 {
            get {
                return new string[] {
                        "SubmenuTabControl",
                        "submenutabcontrol."
                };
            }
        }
	}
}
