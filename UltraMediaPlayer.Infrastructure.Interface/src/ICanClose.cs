namespace UltraMediaPlayer.Infrastructure.Interface
{
    /// <summary>
    /// Implemented by smart parts that say whether their work item may end when they close.
    /// </summary>
    public interface ICanClose
    {
        bool CanClose { get; }
    }
}
