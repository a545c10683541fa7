// Stand-in for DevExpress.Utils.AppearanceHelper (DevExpress is served by no registry), as the property
// description panel and its derived controls use it: Combine fills an appearance with, for each of its
// values, the first of the given appearances that sets it, else the default.
using System.Collections.Generic;

namespace DevExpress.Utils
{
    public static class AppearanceHelper
    {
        public static void Combine(AppearanceObject destination, AppearanceObject[] appearances, AppearanceObject defaultAppearance)
        {
            var chain = new List<AppearanceObject>(appearances ?? new AppearanceObject[0]) { defaultAppearance };
            destination.Assign(AppearanceObject.Combine(chain.ToArray()));
        }
    }
}
