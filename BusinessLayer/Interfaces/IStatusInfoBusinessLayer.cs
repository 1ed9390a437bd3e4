/*
 * Empty contract: it declares no members, so implementing it adds no obligations.
 */
namespace BusinessLayer.Interfaces
{
    public interface IStatusInfoBusinessLayer
    {
    }
}
