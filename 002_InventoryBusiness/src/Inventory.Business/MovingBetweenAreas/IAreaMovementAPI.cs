namespace Inventory.Business.MovingBetweenAreas
{
    /// <summary>
    /// With no access modifier, this interface is internal to its assembly.
    /// </summary>
    interface IAreaMovementAPI
    {
        IAreaMovementEntity GetById(int id);

        /// <summary>
        /// for saving a change
        /// </summary>
        bool MoveMaterials(IAreaMovementEntity entity);
    }
}
