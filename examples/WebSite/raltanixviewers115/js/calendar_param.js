/*
 * Client script of the enterprise web controls' calendar button (002's DateTimeControl), in its
 * plainest working form: the button names the date fields that html/calendar.html then sets.
 */

var DateTimeFormat = false;   // set by the button: the calendar picks a date only
var calendarFields = null;    // the visible date field and the hidden neutral one the calendar sets

/** The button's link does nothing; its onClick opens the calendar. */
function doNothing() {
}

/** Called by the button before it opens the calendar: the form and the names of its date fields. */
function setDateField(formName, displayName, hiddenName) {
    var form = document.forms[formName] || document.forms[0];
    calendarFields = { display: form.elements[displayName], hidden: form.elements[hiddenName] };
}

/** Called by the calendar page with the date picked (month 1 to 12). */
function setCalendarDate(year, month, day) {
    calendarFields.hidden.value = "Date(" + year + "," + month + "," + day + ")";
    calendarFields.display.value = formatJsDate(NeutralDT2Date(calendarFields.hidden.value));
}
