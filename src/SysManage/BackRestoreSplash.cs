/*
 * A parameterless completion callback plus an interface exposing only Init.
 */
namespace obriTro.SysManage
{
    public delegate void DelegateBackStatusComplete();

    public interface IBackStatus
    {
        void Init();
    }
}
