// Stand-in for AxShockwaveFlashObjects.AxShockwaveFlash, the ActiveX wrapper of the Flash
// player that Form_Movie hosts (no ActiveX and no Flash player on this machine, and Mono's
// AxHost cannot host one): a plain blank control with the members Form_Movie uses.
// Everything Form_Movie sets besides OcxState (Enabled, Location, Name, Size, TabIndex, the
// Enter event) is ordinary Control; OcxState is kept but never played, so the control shows
// only its background.

using System.ComponentModel;
using System.Windows.Forms;

namespace AxShockwaveFlashObjects
{
    /// <summary>
    /// A blank control in place of the Flash player.
    /// </summary>
    public class AxShockwaveFlash : Control, ISupportInitialize
    {
        /// <summary>
        /// The player's saved state (the movie and its settings) from the form's resources;
        /// kept as given (null when the resources have no entry) and never played.
        /// </summary>
        public AxHost.State OcxState { get; set; }

        // The designer brackets its settings with BeginInit/EndInit. A real player would load
        // OcxState at EndInit; with no player there is nothing to defer or load.
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
