namespace Obsalin
{
    public class MauritiusSolbevanUser
    {
        public MauritiusSolbevanUser data { get; set; }
    }
}
