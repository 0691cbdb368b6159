/*
 * System codes as short; All is 1, and the other two are 2 and 3.
 */
namespace SharedKernel.Domain.Enums;
public enum ESystem : short
{
    All = 1,

    VRMaster = 2,
    VRSuper = 3
}
