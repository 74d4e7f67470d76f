-- A few made-up rows to try the add-in with.
INSERT INTO languages VALUES (1, 'Urdu', 'اردو', 1), (2, 'English', 'English', 0), (3, 'Persian', 'فارسی', 1);
INSERT INTO mainGroup VALUES (1, 'Poetry'), (2, 'Letters');
INSERT INTO bookGroups VALUES (1, 'Morning Songs', 1), (2, 'Evening Songs', 1), (3, 'Letters to a Friend', 2);
INSERT INTO chapterGroup VALUES (1, 1, 'The River', 1, 2), (2, 1, 'The Dawn', 1, 1), (3, 1, 'The Garden', 1, 3), (4, 2, 'The Lamp', 1, 1), (5, 3, 'First Letter', 1, 1);
INSERT INTO bookNames VALUES
  (1, 1, 1, 'صبح کے گیت', 'Poems of the morning', 1, 'Original', 1),
  (2, 1, 2, 'Morning Songs', 'Poems of the morning', 0, 'Translated by A. Reader', 0),
  (3, 1, 3, 'سرود صبح', 'Poems of the morning', 1, 'Translated by B. Writer', 0),
  (4, 2, 1, 'شام کے گیت', 'Poems of the evening', 1, 'Original', 1),
  (5, 3, 2, 'Letters to a Friend', 'Letters', 0, 'Original', 1);
INSERT INTO chapterData VALUES
  (1, 1, 1, 1, 'دریا', 1, 1, 'دریا بہتا ہے', 'Original', 1, 1),
  (2, 1, 2, 2, 'The River', 1, 0, 'The river flows', 'Translated by A. Reader', 1, 0),
  (3, 1, 3, 3, 'رود', 1, 0, 'رود روان است', 'Translated by B. Writer', 1, 1),
  (4, 2, 1, 1, 'صبح', 1, 1, 'صبح ہوئی', 'Original', 1, 1),
  (5, 2, 2, 2, 'The Dawn', 1, 0, 'The dawn has come', 'Translated by A. Reader', 1, 0),
  (6, 3, 1, 1, 'باغ', 1, 1, 'باغ میں پھول', 'Original', 1, 1),
  (7, 4, 4, 1, 'چراغ', 1, 1, 'چراغ جلتا ہے', 'Original', 1, 1),
  (8, 5, 5, 2, 'First Letter', 1, 1, 'Dear friend, I write to you', 'Original', 1, 0);
