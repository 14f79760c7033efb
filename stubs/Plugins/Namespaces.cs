// Stand-ins for plug-in namespaces that the game's scripts import and use nothing from (the vector
// line, JSON and level-manager plug-ins). Compiled with src/, since an empty namespace exists only
// inside its own compilation.
namespace Vectrosity { }
namespace Facebook.MiniJSON { }
namespace MadLevelManager { }
