// Stand-in for Unity's Screen and the device's cameras (WebCamTexture, WebCamDevice).
// The screen is the host's (Host.screen_Width x Host.screen_Height); this machine has no camera device.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width { get { return Host.screen_Width; } }
        public static int height { get { return Host.screen_Height; } }
    }

    public struct WebCamDevice
    {
        public string name;
        public bool isFrontFacing;
    }

    public class WebCamTexture : Texture
    {
        public static WebCamDevice[] devices { get { return new WebCamDevice[0]; } }
        public string deviceName;
        public bool isPlaying { get; private set; }
        public WebCamTexture(string deviceName) { this.deviceName = deviceName; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }
}
