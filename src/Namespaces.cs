// Namespaces the first commit's files import and that hold nothing of this program yet.
namespace Zaldara { }
namespace BSGame { }
namespace Eternity.FlatBuffer { }
namespace Pipeline.Helper { }
namespace GameCommon { }
namespace gothic.main { }
namespace Game.UI { }
namespace Data { }
namespace xclient { }
