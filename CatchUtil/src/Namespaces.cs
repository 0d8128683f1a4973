// Namespaces the files import but take no type from: declared here so their usings resolve.
namespace CatchUtil.Helper { }
