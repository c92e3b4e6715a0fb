/*
 * Wraps one user record in a lowercase data property and adds no other fields.
 */
namespace Obsalin
{
    public class MauritiusSolbevanUser
    {
        public MauritiusSolbevanUserData data { get; set; }
    }
}
