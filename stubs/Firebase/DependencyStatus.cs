// Stand-in for the Firebase SDK's DependencyStatus, the result of its dependency check.
namespace Firebase
{
    public enum DependencyStatus { Available }
}
