/*
 * Included by the enterprise web controls' date-time picker (002's DateTimeControl); its markup
 * calls nothing of this script, so it is empty.
 */
