/*
 * View render states; None and Empty are aliases of NotVisible.
 */
namespace Events
{
	public enum ViewState
	{
		NotVisible = 0,
		Prerendered = 1,
		Rendered = 2,
		Updated = 3,
		Prerendering = 4,
		None = NotVisible,
		Empty = NotVisible,
	}

}
