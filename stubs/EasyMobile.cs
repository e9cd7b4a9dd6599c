// Stand-in for the EasyMobile asset: LevelSelectionController imports the namespace and uses nothing
// from it.
namespace EasyMobile
{
	class Namespace
	{
	}
}
