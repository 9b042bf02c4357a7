// Stand-in for the native sound mixer (Compositing). It keeps the level each component was given;
// no sound is played here.
namespace Compositing
{
    public unsafe struct MixComponent
    {
        public float volume;

        /// <summary>Takes a new component with the full level.</summary>
        public static MixComponent* Create()
        {
            MixComponent* component = (MixComponent*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(MixComponent));
            component->volume = 1f;
            return component;
        }

        public static void Release(MixComponent* component)
        {
            if (component != null)
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)component);
            }
        }

        public static bool SetVolume(MixComponent* component, float volume)
        {
            if (component == null)
            {
                return false;
            }
            component->volume = volume;
            return true;
        }
    }
}
