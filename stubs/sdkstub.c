/*
 * Stands in for the natively written social-platform SDK: the three functions that the balance
 * managers import. Each writes one line with its name and arguments to standard output.
 */
#include <stdio.h>

void IxdalorSocialRequestDispatchergetBalance(void)
{
	printf("IxdalorSocialRequestDispatchergetBalance()\n");
	fflush(stdout);
}

void IxdalorSocialRequestDispatchershowBalanceButton(int x, int y, int width, int height)
{
	printf("IxdalorSocialRequestDispatchershowBalanceButton(%d, %d, %d, %d)\n", x, y, width, height);
	fflush(stdout);
}

void IxdalorSocialRequestDispatcherhideBalanceButton(void)
{
	printf("IxdalorSocialRequestDispatcherhideBalanceButton()\n");
	fflush(stdout);
}
