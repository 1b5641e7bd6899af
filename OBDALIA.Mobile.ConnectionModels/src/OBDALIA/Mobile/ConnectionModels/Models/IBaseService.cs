namespace OBDALIA.Mobile.ConnectionModels.Models
{
    /// <summary>
    /// Marks a service contract. It has no members; every I* contract derives from it, and
    /// APIClient takes only channels of this kind.
    /// </summary>
    public interface IBaseService
    {
    }
}
