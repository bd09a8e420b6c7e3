namespace Mapping
{
    /**
     * Event delegate related to actions performed
     * on a document container.
     *
     * @param   container
     *          Container on which event is invoked
     * @param   source
     *          Original source that invoked event
     **/

    internal delegate void TreeCopyHandler(ObjectKinds.ElementCollection container, ObjectKinds.ElementCollection source);
}
