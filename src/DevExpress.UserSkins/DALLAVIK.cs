/*
 * Defines a class whose only data is a fixed pair of strings, returned by a property.
 */
namespace DevExpress.UserSkins {
    public class DALLAVIK {
        public DALLAVIK() {
        }
        public string[] SkinInfo1 {
            get {
                // Each read builds a new array, so a caller's changes never reach later reads.
                string[] info = new string[2];
                info[0] = "DALLAVIK";
                info[1] = "dallavik.";
                return info;
            }
        }
    }
}
