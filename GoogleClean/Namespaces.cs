// Namespaces that files of this program name in using directives without using any of their
// members; declared here so the directives resolve.
namespace GoogleClean.Bl { }
namespace GoogleClean.Util { }
namespace AbSettings.Translation { }
namespace AbSettings.Utils { }
namespace AbCommons.Path { }
namespace AntiBrowserSpyLibrary.Plugin { }
