// Stand-in for Unity's UnityEngine.EventSystems: the pointer click that Engine.Frame hands on.
namespace UnityEngine.EventSystems;

public interface IPointerClickHandler
{
    void OnPointerClick(PointerEventData eventData);
}

/// <summary>
/// Empty here. Unity's carries pointer position and button.
/// </summary>
public class PointerEventData { }
