/*
 * Declares an event-argument type that carries no data of its own.
 */
namespace DevExpress.XtraGrid.Demos
{
    public class ImageByValueEventArgs : System.EventArgs
    {
    }
}
