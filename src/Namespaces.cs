// Namespaces the game's files import that hold none of its types.
namespace Zaldara { }
namespace BSGame { }
namespace Eternity.FlatBuffer { }
namespace Pipeline.Helper { }
namespace GameCommon { }
namespace gothic.main { }
namespace Game.UI { }
namespace Data { }
