/*
 * Declares the handler signature for events carrying ImageByValueEventArgs.
 */
namespace DevExpress.XtraGrid.Demos
{
    public delegate void ImageByValueEventHandler(object sender, ImageByValueEventArgs e);
}
