/*
 * Supplies a fixed two-string array through a read-only property.
 */
namespace DevExpress.UserSkins {
    public class TempSkinProject {
        public TempSkinProject() { }
        public string[] SkinInfo1 {
            get {
                // New array each read; caller changes never carry over.
                return new string[] { "TempTorteTec", "temptortetec." };
            }
        }
    }
}
