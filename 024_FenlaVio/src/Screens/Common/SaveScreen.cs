/*
 * Adds to Screen a virtual Save that does nothing until a subclass overrides it. Its constructors
 * pass straight through to Screen.
 */
using FenlaVio.Context;

namespace FenlaVio.Screens.Common
{
    public class SaveScreen : Screen , ISaveScreen
    {
        #region Ctor

        protected SaveScreen()
        {
        }

        protected SaveScreen( IGuiContext context ) : base( context )
        {
        }

        public virtual void Save()
        {
        }

        #endregion
    }
}
