/// <summary>
/// Holder for the hero comment board that DM keeps; the comment replies (HeroCommentListCBData and
/// the others) carry the counts, so nothing is stored here yet.
/// </summary>
public class HeroCommentData
{
}
