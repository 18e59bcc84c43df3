namespace LorretroCalendar { }
