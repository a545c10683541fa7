/*
 * Hands out clones of a multi-frame GDI+ image's frames, either by index or cycling in order. The
 * frame count comes once from the first frame dimension; GetNextFrame advances a cursor and calls
 * GetFrame, which selects that frame on the shared image and then clones it.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace FenlaVio.Grid.Classes
{
    public class AnimatedGifImageHelper : IDisposable
    {
        private readonly Image _gif;
        private readonly FrameDimension frameDimension;
        private readonly int frameCount;
        private bool _disposed;

        private int currentFrame = -1;

        public AnimatedGifImageHelper(Image gif)
        {
            _gif = gif;
            frameDimension = new FrameDimension(gif.FrameDimensionsList[0]);
            frameCount = gif.GetFrameCount(frameDimension);
        }

        public Image GetFrame(int index)
        {
            _gif.SelectActiveFrame(frameDimension, index);
            return _gif.Clone() as Image;
        }

        public Image GetNextFrame()
        {
            currentFrame++;
            // Starting from -1, the first call returns frame 0, and after the last frame the
            // cursor wraps back to 0.
            if (currentFrame >= frameCount || currentFrame < 1)
                currentFrame = 0;

            return GetFrame(currentFrame);
        }

        private void Dispose(bool disposing)
        {
            if (_disposed)
                return;

            if (disposing)
            {
                // The image passed to the constructor is owned here and is disposed along with
                // this helper.
                _gif?.Dispose();
            }

            _disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
        }
    }
}
