/*
 * Client script of the enterprise web controls' date-time picker (002's DateTimeControl), in its
 * plainest working form: the date in the neutral form the control writes and posts, and the time
 * drop-downs.
 */

/** "Date(2024,3,5)" (month 1 to 12), as the control writes it, to a script Date. */
function NeutralDT2Date(neutral) {
    var n = /Date\((\d+),(\d+),(\d+)\)/.exec(neutral);
    var date = new Date(+n[1], n[2] - 1, +n[3]);
    date.setFullYear(+n[1]);   // years 0 to 99 stay as they are
    return date;
}

/**
 * The hour (0 to 23), minute and second drop-downs of the control id, named id + "Hour", "Minute"
 * and "Second", as the control reads them back. The control passes an empty second argument.
 */
function CreateTimeEditables(id, unused, enabled, cssClass, style, hour, minute, second) {
    function list(part, count, value) {
        var html = "<select name='" + id + part + "' class='" + cssClass + "' style='" + style + "'" + (enabled ? "" : " disabled='disabled'") + ">";
        for (var i = 0; i < count; i++)
            html += "<option value='" + i + "'" + (i === value ? " selected='selected'" : "") + ">" + (i < 10 ? "0" : "") + i + "</option>";
        return html + "</select>";
    }
    return list("Hour", 24, hour) + "&nbsp;:&nbsp;" + list("Minute", 60, minute) + "&nbsp;:&nbsp;" + list("Second", 60, second);
}
