namespace DesktopIconsLight.Model
{
    using System.Collections;

    abstract class Abstract : ArrayList
    {
        public abstract bool refresh();
    }
}
