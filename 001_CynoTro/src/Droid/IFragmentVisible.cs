namespace CynoTro.Droid
{
    /// <summary>
    /// A page that is told when it is brought into view (MainActivity's and SliderActivity's pagers call it
    /// on a page change).
    /// </summary>
    public interface IFragmentVisible
    {
        void BecameVisible();
    }
}
