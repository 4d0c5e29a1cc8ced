// Stand-ins for namespaces the game only imports (tripleplay.*, react): one unused type each so
// that the `using` directives compile. No type of these libraries is referenced.
namespace tripleplay.anim { internal static class __Placeholder { } }
namespace tripleplay.game { internal static class __Placeholder { } }
namespace tripleplay.platform { internal static class __Placeholder { } }
namespace tripleplay.ui { internal static class __Placeholder { } }
namespace tripleplay.ui.layout { internal static class __Placeholder { } }
namespace react { internal static class __Placeholder { } }
