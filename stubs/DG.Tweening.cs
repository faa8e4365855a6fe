// Stand-in for the tween library's DG.Tweening namespace: the scripts only import it, so the
// namespace alone lets their using lines compile.
namespace DG.Tweening
{
}
