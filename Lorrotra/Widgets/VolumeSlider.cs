namespace Lorrotra.Widgets
{
    /// <summary>
    /// Adds no behaviour. All slider logic lives in VolumeSliderRenderer.
    /// </summary>
    public class VolumeSlider : VolumeSliderRenderer
    {
        public VolumeSlider()
        {
        }
    }
}
