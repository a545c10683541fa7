/*
 * Supplies a two-string array: a skin name, then the lowercase prefix ending in a dot.
 */
namespace DevExpress.UserSkins {
    public class TorteTecProject {
        public TorteTecProject() {
        }
        public string[] SkinInfo1 {
            get {
                // Each get builds a new array, so callers changing it never affect later reads.
                string[] skinInfo = new string[2];
                skinInfo[0] = "TorteTec";
                skinInfo[1] = "tortetec.";
                return skinInfo;
            }
        }
    }
}
