/*
 * A single method that renders the implementer onto a supplied Graphics surface.
 */
namespace Almenix.Ce.Controls
{
    using System.Drawing;

    public interface IDrawable
    {
        void Draw(Graphics gr);
    }
}
