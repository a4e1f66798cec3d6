namespace Lorrotra.Widgets
{
    /// <summary>
    /// Adds no behaviour to VolumeSliderRenderer, which has none of its own either.
    /// </summary>
    public class VolumeSlider : VolumeSliderRenderer
    {
        public VolumeSlider()
        {
        }
    }
}
