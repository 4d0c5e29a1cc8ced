// Namespaces that entity files import and that hold no type of their own.
namespace solveto.tupsu.core.db { }
namespace solveto.tupsu.core.editor { }
namespace solveto.tupsu.core.menu { }
